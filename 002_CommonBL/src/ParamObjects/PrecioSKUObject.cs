/*
 * Wraps a price selection record with its real base price and exposes editable views of that
 * price: the common price, a percentage, and the price with tax. Each setter writes through to the
 * wrapped record, raises PropertyChanged and, unless tracking is paused, sets IsModified. The Set
 * methods pause that tracking for one assignment.
 */
using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    public class PrecioSKUObject : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A null precioReal becomes 0; tracking is paused while fields are filled and resumed in
        /// finally.
        /// </summary>
        public PrecioSKUObject(PrecioSKUSelectionData precio, decimal? precioReal)
        {
            try
            {
                IsVisible = true;
                _SetModified = false;
                Precio = precio;
                PrecioBaseReal = precioReal ?? 0.0M;
            }finally
            {
                _SetModified = true;
            }
        }

        #region Implementacion de INotifyProperyChange
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Miembros privados
        /// <summary>
        /// Set to true by the price setters while tracking is on; nothing here clears it.
        /// </summary>
        public bool IsModified { get; private set; }
        /// <summary>
        /// When false, setters still update and notify but leave IsModified unchanged.
        /// </summary>
        private bool _SetModified = true;
        #endregion
        #region Miembros públicos
        public bool IsVisible { get; set; }
        public PrecioSKUSelectionData Precio { get; set; }
        public decimal PrecioBaseReal { get;set;}
        #endregion
        #region Miembros calculados
        public decimal PrecioComun
        {
            get
            {
                return Precio.Precio;
            }
            set
            {
                // Writes into the shared selection record; the event always names Precio, not this
                // property.
                Precio.Precio = value;
                Notify("Precio");
                if (_SetModified)
                    IsModified = true;
            }
        }

        public double Porcentaje
        {
            get
            {
                return Precio.Porcentaje;
            }
            set
            {
                Precio.Porcentaje = value;
                Notify("Precio");
                if (_SetModified)
                    IsModified = true;
            }
        }

        public decimal PrecioMasIVA
        {
            get
            {
                // ImpuestoTasa is a percentage: PrecioComun 100 with tasa 16 gives 100 * 1.16 =
                // 116.
                return PrecioComun * (1 + ((decimal)(ImpuestoTasa / 100)));
            }
            set
            {
                // Inverse of the getter: 116 with tasa 16 gives 116 / 1.16 = 100, stored through
                // PrecioComun so notification and tracking apply.
                PrecioComun = (value / (1 + ((decimal)(ImpuestoTasa / 100))));
            }
        }

        public decimal PrecioOriginalMasIVA
        {
            get
            {
                return Precio.OriginalPrecio * (1 + ((decimal)(ImpuestoTasa / 100)));
            }
        }

        public double ImpuestoTasa
        {
            get 
            {
                // Requires Precio and its SKUEmpresa to be set.
                return Precio.SKUEmpresa.ImpuestoTasa;
            }
        }
        #endregion
        #region Miembros Funcionales
        /// <summary>
        /// The finally block restores tracking even if the setter throws, since one flag serves
        /// every setter.
        /// </summary>
        public void SetPrecioComun(decimal precio, bool setModificed)
        {
            try
            {
                _SetModified = setModificed;
                PrecioComun = precio;
            }
            finally
            {

                _SetModified = true;
            }
        }

        public void SetPorcentaje(double porcentaje, bool setModificed)
        {
            try
            {
                _SetModified = setModificed;
                Porcentaje = porcentaje;
            }
            finally
            {

                _SetModified = true;
            }
        }

        public void SetPrecioMasIVA(decimal precio, bool setModificed)
        {
            try
            {
                _SetModified = setModificed;
                PrecioMasIVA = precio;
            }
            finally
            {

                _SetModified = true;
            }
        }
        #endregion
        #region Metodos privados 
        private void Notify(string prop)
        {
            // Raises only when a handler is attached.
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(prop));
            }
        }
        #endregion
    }
}
