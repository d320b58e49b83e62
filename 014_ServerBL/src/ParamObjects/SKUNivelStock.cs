/*
 * Holds one stock-level series as a title and a number per Sucursal; the constructor picks the
 * title from the type and gives every listed Sucursal a starting value of zero.
 */
using System.Collections.Generic;
using System;
using MileLio.Entities;

namespace MileLio.Server.BL.ParamObjects
{
    public class SKUNivelStock
    {
        private SKUNivelStockType type;
        private string title;
        private Dictionary<Sucursal, double> data;

        public SKUNivelStockType Type { get => type; set => type = value; }
        public string Title { get => title; set => title = value; }
        public Dictionary<Sucursal, double> Data { get => data; set => data = value; }

        public SKUNivelStock(SKUNivelStockType type, List<Sucursal> sucursales)
        {
            Type = type;
            // A type outside these three cases leaves the title null.
            switch (Type)
            {
                case SKUNivelStockType.PUNTO_PEDIDO:
                    title = "Punto Pedido";
                    break;
                case SKUNivelStockType.MIN_STOCK:
                    title = "Stock Mínimo";
                    break;
                case SKUNivelStockType.MAX_STOCK:
                    title = "Stock Máximo";
                    break;
            }
            data = new Dictionary<Sucursal, double>();
            // Dictionary.Add throws if the list holds the same Sucursal twice or holds a null
            // entry.
            sucursales.ForEach(x => data.Add(x, 0));
        }
    }
}
