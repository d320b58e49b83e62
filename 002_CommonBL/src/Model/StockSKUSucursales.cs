/*
 * Collects, for one SKU, the deposit, transit and reserved stock and the sales units of each
 * sucursal, keyed by sucursal ID, and keeps running totals alongside. Callers identify the SKU (by
 * ID, entity or selection data), feed rows through SetStockSucursal and AddVentaSucursal, then
 * read per-sucursal values, totals and the all-zero flag. SKU, SKUData and IDSkuEmpresa share one
 * ID field, so a later non-null assignment overwrites the ID set by an earlier one.
 */
using MileLio.Entities;
using System.Collections;
using System.Collections.Generic;

namespace MileLio.Common.BL.Model
{
    /// <summary>
    /// Gets the sucursales stocks of a particular sku.
    /// </summary>
    public class StockSKUSucursales
    {
        
        private SKUEmpresa _SKU = null;
        private SKUEmpresaSelectionData _SKUEmpresaData = null;
        
        private long _idSKU = 0;

        public StockSKUSucursales()
        { }

        public StockSKUSucursales(long idSkuEmpresa)
        {
            this.IDSkuEmpresa = idSkuEmpresa;
        }

        /// <summary>
        /// Gets or sets the SKU.
        /// </summary>
        public SKUEmpresa SKU
        {
            get { return _SKU; }
            set
            {
                _SKU = value;

                // A null SKU leaves the previous IDSkuEmpresa in place.
                if (value != null)
                    this.IDSkuEmpresa = value.ID;
            }
        }

        /// <summary>
        /// Gets or sets the SKU selection data.
        /// </summary>
        public SKUEmpresaSelectionData SKUData
        {
            get { return _SKUEmpresaData; }
            set
            {
                _SKUEmpresaData = value;

                if (value != null)
                    this.IDSkuEmpresa = ((EntitySelectionData<SKUEmpresa>)value).ID;
            }
        }

        /// <summary>
        /// Gets or sets the ID of the SKU empresa.
        /// </summary>
        public long IDSkuEmpresa
        {
            get { return _idSKU; }
            set { _idSKU = value; }
        }

        /// <summary>
        /// Gets the sucursals.
        /// </summary>
        public HashSet<Sucursal> Sucursales
        {
            get { return _sucursales; }
        }

        private Hashtable stockSursalesDeposito = new Hashtable();
        private Hashtable stockSursalesTransito = new Hashtable();
        private Hashtable stockSursalesReservado = new Hashtable();
        private Hashtable VentaSursales = new Hashtable();
        private HashSet<Sucursal> _sucursales = new HashSet<Sucursal>();
        private bool _TodosLosStocksSonCero = true;

        private double _stockTotal = 0;
        private double _stockTotalReservado = 0;
        private double _stockTotalTransito = 0;
        private double _ventaTotal = 0;

        public void SetStockSucursal(Sucursal sucursal, double stockDeposito, double stockTransito, double stockReservado)
        {
            // Deposit and reserved entries overwrite any earlier value for the same sucursal,
            // while the totals below keep adding: deposit 5 then 3 gives GetStockSucursal 3 but
            // StockTotal 8.
            stockSursalesDeposito[sucursal.IDSucursal] = stockDeposito;
            stockSursalesReservado[sucursal.IDSucursal] = stockReservado;

            // Zero transit is not stored, which reads the same as stored zero because
            // GetStockTransitoSucursal returns 0 for a missing key.
            if (stockTransito != 0)
                stockSursalesTransito[sucursal.IDSucursal] = stockTransito;

            _sucursales.Add(sucursal);

            // Reserved stock alone does not clear the flag; only nonzero deposit, transit or sales
            // do.
            if ((stockDeposito != 0 || stockTransito != 0) && _TodosLosStocksSonCero)
                _TodosLosStocksSonCero = false;

            _stockTotal += stockDeposito;
            _stockTotalReservado += stockReservado;
            _stockTotalTransito += stockTransito;
        }

        public void AddVentaSucursal(long idSucursal, double unidadesVenta)
        {
            // Sales accumulate per sucursal rather than overwrite: 2 then 3 units gives 5. A
            // missing key yields null, so the sum starts from 0.
            VentaSursales[idSucursal] = ((double?)VentaSursales[idSucursal] ?? 0) + unidadesVenta;
            if (unidadesVenta != 0 && _TodosLosStocksSonCero)
                _TodosLosStocksSonCero = false;
            _ventaTotal += unidadesVenta;
        }

        public double GetStockSucursal(long idSucursal)
        {
            // Hashtable returns null for an unknown ID, which the nullable cast turns into 0.
            return (double?)stockSursalesDeposito[idSucursal] ?? 0;
        }

        public double GetStockTransitoSucursal(long idSucursal)
        {
            return (double?)stockSursalesTransito[idSucursal] ?? 0;
        }

        public double GetStockReservadoSucursal(long idSucursal)
        {
            return (double?)stockSursalesReservado[idSucursal] ?? 0;
        }

        public double GetVentaSucursal(long idSucursal)
        {
            return (double?)VentaSursales[idSucursal] ?? 0;
        }

        /// <summary>
        /// True for a new instance and stays true until some nonzero deposit, transit or sale is
        /// recorded.
        /// </summary>
        public bool TodosLosStocksSonCero
        {
            get { return _TodosLosStocksSonCero; }
        }

        /// <summary>
        /// Gets or sets an indicator of whether the SKU is selected.
        /// </summary>
        private bool _selected = false;

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        /// <summary>
        /// Sum of deposit stock only; transit and reserved have their own totals.
        /// </summary>
        public double StockTotal
        {
            get { return _stockTotal; }
        }

        public double StockTotalTransito
        {
            get { return _stockTotalTransito; }
        }

        public double StockTotalReservado
        {
            get { return _stockTotalReservado; }
        }

        public double VentaTotal
        {
            get { return _ventaTotal; }
        }
    }
}
