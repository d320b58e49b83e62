/*
 * A per-article report row holding currency, units, amounts, a tax rate, a unit price, an optional
 * cost and a last-sale time, together with linked SKU and branch objects. Assigning a non-null
 * SKUEmpresaData or Sucursal also copies its ID into IDSkuEmpresa or IDSucursal, which keeps
 * object and ID in step when the object setters are used. Setting an ID directly leaves the object
 * untouched. PrecioVenta is computed on each read from PrecioUnitario and Impuesto and is never
 * stored.
 */
using System;

using MileLio.Entities;
namespace MileLio.Server.BL.Model.ReportsDTO
{
    public class RptVentasPorArticulo
    {
        private string monNombre;
        public string MonedaNombre
        {
            get { return monNombre; }
            set { monNombre = value; }
        }

        private string monSimbolo;
        public string MonedaSimbolo
        {
            get { return monSimbolo; }
            set { monSimbolo = value; }
        }

        private long idMoneda;
        public long MonedaID
        {
            get { return idMoneda; }
            set { idMoneda = value; }
        }

        private double unidades;
        public double Unidades
        {
            get { return unidades; }
            set { unidades = value; }
        }

        private decimal importe;
        public decimal Importe
        {
            get { return importe; }
            set { importe = value; }
        }

        private decimal importeML;
        public decimal ImporteML
        {
            get { return importeML; }
            set { importeML = value; }
        }


        private SKUEmpresaSelectionData _SKUEmpresaData;
        public SKUEmpresaSelectionData SKUEmpresaData
        {
            get { return _SKUEmpresaData; }
            set
            {
                _SKUEmpresaData = value;
                // Assigning null stores null but keeps the previously copied IDSkuEmpresa.
                if (value != null)
                {
                    IDSkuEmpresa = value.ID;
                }            }
        }
        private Sucursal _Sucursal;
        public Sucursal Sucursal
        {
            get { return _Sucursal; }
            set
            {
                _Sucursal = value;
                // As with SKUEmpresaData, assigning null leaves IDSucursal at its last value.
                if (value != null)
                {
                    IDSucursal = value.ID;
                }
            }
        }

        private long idSkuEmpresa;
        public long IDSkuEmpresa
        {
            get { return idSkuEmpresa; }
            set { idSkuEmpresa = value; }
        }

        private long idSucursal;
        public long IDSucursal
        {
            get { return idSucursal; }
            set { idSucursal = value; }
        }

        /// <summary>
        /// Joins code, currency symbol and amount with single spaces, for example "A1 $ 12.50". It
        /// throws NullReferenceException if SKUEmpresaData is null.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2}", this.SKUEmpresaData.CodigoInterno, this.MonedaSimbolo, this.Importe);
        }

        private decimal impuesto;
        public decimal Impuesto
        {
            get { return impuesto; }
            set { impuesto = value; }
        }
        private decimal precioUnitario;
        public decimal PrecioUnitario
        {
            get { return precioUnitario; }
            set { precioUnitario = value; }
        }
        public decimal PrecioVenta
        {
            // Impuesto is treated as a percentage. With PrecioUnitario 100 and Impuesto 21, the
            // result is 100 * (1 + 0.21) = 121.00. Math.Round on decimal defaults to rounding
            // midpoints to even, so 10.125 becomes 10.12.
            get { return Math.Round(this.PrecioUnitario * (1 + this.Impuesto / 100), 2); }
        }

        /// <summary>
        /// Nullable, so a row can carry no cost at all, which is distinct from a cost of zero.
        /// </summary>
        private Nullable<decimal> costoVenta;
        public Nullable<decimal> CostoVenta
        {
            get { return costoVenta; }
            set { costoVenta = value; }
        }

        private bool esSaldoVenta;
        public bool EsSaldoVenta
        {
            get { return esSaldoVenta; }
            set { esSaldoVenta = value; }
        }

        private DateTime ultimaVenta;
        public DateTime UltimaVenta
        {
            get { return ultimaVenta; }
            set { ultimaVenta = value; }
        }
    }
}
