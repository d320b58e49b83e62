/*
 * Parameters for a purchase invoice: the selected supplier, three discounts and manually entered
 * supplier details. Setting ProveedorActual keeps the read-only IDProveedor in step.
 */
namespace MileLio.Entities.PresentationModelDefinitions
{
    public class FacturaCompraParams
    {
        /// <summary>
        /// IDProveedor can be set only through this setter: a supplier copies its ID, and null
        /// clears it to null.
        /// </summary>
        public Proveedor ProveedorActual
        {
            get { return _proveedorActual; }
            set 
            { 
                _proveedorActual = value;
                if (_proveedorActual != null)
                {
                    IDProveedor = _proveedorActual.ID;
                }
                else
                {
                    IDProveedor = null;
                }
            }
        }
        private Proveedor _proveedorActual;

        public long? IDProveedor
        {
            get;
            private set;
        }

        public decimal Descuento1
        {
            get;
            set;
        }

        public decimal Descuento2
        {
            get;
            set;
        }

        public decimal Descuento3
        {
            get;
            set;
        }

        public string DireccionProveedorManual
        {
            get;
            set;
        }

        public string NombreEmpresaProveedorManual
        {
            get;
            set;
        }

        public string RUTProveedorManual
        {
            get;
            set;
        }

        /// <summary>
        /// The manual fields start as empty strings rather than null, and all three discounts start
        /// at 0.
        /// </summary>
        public FacturaCompraParams()
        {
            Descuento1 = 0;
            Descuento2 = 0;
            Descuento3 = 0;
            DireccionProveedorManual = string.Empty;
            NombreEmpresaProveedorManual = string.Empty;
            RUTProveedorManual = string.Empty;
        }
    }
}
