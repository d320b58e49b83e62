/*
 * Holds two change-notifying data holders for a cash count: ArqueoCajaDTO is the count itself and
 * ArqueoValorCajaDTO is one counted value. Each property setter stores its value and raises
 * PropertyChanged with the property name, so bound views refresh on every assignment, even when
 * the value has not changed. A count keeps its values in a TrackableCollection, and each value
 * points back to its count through ArqueoCaja. Clone copies a count together with fresh value
 * objects linked to the copy. A value's display name, difference, equality and text form are
 * derived from its amounts, payment method, currency and plan.
 */
using System;
using System.ComponentModel;
using System.Linq;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    #region Classes

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class ArqueoCajaDTO : INotifyPropertyChanged
    {
        #region Primitive Properties
    
        public long ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }
        private long _ID;
    
        public System.DateTime Fecha
        {
            get { return _Fecha; }
            set
            {
                _Fecha = value;
                NotifyPropertyChanged("Fecha");
            }
        }
        private System.DateTime _Fecha;
    
        public decimal MontoDiferencia
        {
            get { return _MontoDiferencia; }
            set
            {
                _MontoDiferencia = value;
                NotifyPropertyChanged("MontoDiferencia");
            }
        }
        private decimal _MontoDiferencia;
    
        public MileLio.Commons.Utils.TipoArqueo TipoArqueo
        {
            get { return _TipoArqueo; }
            set
            {
                _TipoArqueo = value;
                NotifyPropertyChanged("TipoArqueo");
            }
        }
        private MileLio.Commons.Utils.TipoArqueo _TipoArqueo;
    
        public MileLio.Commons.Utils.EstadoAuditoria EstadoAuditoria
        {
            get { return _EstadoAuditoria; }
            set
            {
                _EstadoAuditoria = value;
                NotifyPropertyChanged("EstadoAuditoria");
            }
        }
        private MileLio.Commons.Utils.EstadoAuditoria _EstadoAuditoria;
    
        public string Comentarios
        {
            get { return _Comentarios; }
            set
            {
                _Comentarios = value;
                NotifyPropertyChanged("Comentarios");
            }
        }
        private string _Comentarios;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Caja Caja
        {
            get { return _Caja; }
            set
            {
                _Caja = value;
                NotifyPropertyChanged("Caja");
            }
        }
        private Caja _Caja;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Usuario UsuarioResponsable
        {
            get { return _UsuarioResponsable; }
            set
            {
                _UsuarioResponsable = value;
                NotifyPropertyChanged("UsuarioResponsable");
            }
        }
        private Usuario _UsuarioResponsable;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public TrackableCollection<ArqueoValorCajaDTO> Valores
        {
            get
            {
                if (_Valores == null)
                {
                    _Valores = new TrackableCollection<ArqueoValorCajaDTO>();
                }
                return _Valores;
            }
            set
            {
                _Valores = value;
                NotifyPropertyChanged("Valores");
            }
        }
        private TrackableCollection<ArqueoValorCajaDTO> _Valores;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ArqueoCaja AperturaCaja
        {
            get { return _AperturaCaja; }
            set
            {
                _AperturaCaja = value;
                NotifyPropertyChanged("AperturaCaja");
            }
        }
        private ArqueoCaja _AperturaCaja;

        #endregion

        /// <summary>
        /// EstadoAuditoria is set through its property, so a new count starts as Activo instead of
        /// the enum's default value; the collection is created up front rather than left to the
        /// lazy getter.
        /// </summary>
        public ArqueoCajaDTO()
        {
            EstadoAuditoria = EstadoAuditoria.Activo;
            this.Valores = new TrackableCollection<ArqueoValorCajaDTO>();
            NotifyPropertyChanged("Valores");
        }

        #region INotifyPropertyChanged implementation
        /// <summary>
        /// The attribute targets the event's backing delegate field, so subscribed handlers are
        /// left out when the object is serialized with a formatter.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when there is at least one subscriber; the name passed in
        /// must match a property name exactly for bindings to react.
        /// </summary>
        public void NotifyPropertyChanged(String prop)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion

        /// <summary>
        /// Collection.Remove matches items through Equals, which ArqueoValorCajaDTO overrides, so
        /// an equal but distinct item can be removed; if nothing matches, the method still raises
        /// the notification. The removed value keeps its ArqueoCaja reference.
        /// </summary>
        public void RemoveValor(ArqueoValorCajaDTO valor)
        {
            this.Valores.Remove(valor);
            NotifyPropertyChanged("Valores");
        }

        /// <summary>
        /// Properties of the count itself are copied by value or by reference, so the clone shares
        /// the same Caja, UsuarioResponsable and AperturaCaja objects as the original.
        /// </summary>
        public ArqueoCajaDTO Clone()
        {
            var clon = new ArqueoCajaDTO()
                           {
                               AperturaCaja = this.AperturaCaja,
                               Caja = this.Caja,
                               Comentarios = this.Comentarios,
                               EstadoAuditoria = this.EstadoAuditoria,
                               Fecha = this.Fecha,
                               ID = this.ID,
                               MontoDiferencia = this.MontoDiferencia,
                               TipoArqueo = this.TipoArqueo,
                               UsuarioResponsable = this.UsuarioResponsable,
                           };
            // ToList takes a snapshot before items are added. Each value is rebuilt with
            // ArqueoCaja pointing to the clone, so edits to the clone's values leave the original
            // untouched. MontoDiferencia and Leyenda are not copied and start at their defaults.
            // Nombre copies the resolved name, so a value whose name came from its payment method
            // now holds it explicitly.
            this.Valores.ToList().ForEach(x=> clon.Valores.Add(new ArqueoValorCajaDTO(){ArqueoCaja = clon, Moneda = x.Moneda, MontoReal = x.MontoReal, MontoTeorico = x.MontoTeorico, TipoMedioPago = x.TipoMedioPago, TipoValorArqueo = x.TipoValorArqueo, Nombre = x.Nombre, PlanPagos = x.PlanPagos, IDTipoDocVale = x.IDTipoDocVale, IDPlanPagos = x.IDPlanPagos, IDTipoMovCajaManual = x.IDTipoMovCajaManual, ManualAdded = x.ManualAdded}));
            return clon;
        }
    }

    #endregion

    #region Classes

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class ArqueoValorCajaDTO : INotifyPropertyChanged
    {
        #region Primitive Properties
    
        public decimal MontoReal
        {
            get { return _MontoReal; }
            set
            {
                _MontoReal = value;
                NotifyPropertyChanged("MontoReal");
            }
        }
        private decimal _MontoReal;
    
        public decimal MontoTeorico
        {
            get { return _MontoTeorico; }
            set
            {
                _MontoTeorico = value;
                NotifyPropertyChanged("MontoTeorico");
            }
        }
        private decimal _MontoTeorico;
    
        public MileLio.Commons.Utils.TipoValorArqueo TipoValorArqueo
        {
            get { return _TipoValorArqueo; }
            set
            {
                _TipoValorArqueo = value;
                NotifyPropertyChanged("TipoValorArqueo");
            }
        }
        private MileLio.Commons.Utils.TipoValorArqueo _TipoValorArqueo;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ArqueoCajaDTO ArqueoCaja
        {
            get { return _ArqueoCaja; }
            set
            {
                _ArqueoCaja = value;
                NotifyPropertyChanged("ArqueoCaja");
            }
        }
        private ArqueoCajaDTO _ArqueoCaja;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public TipoMedioPago TipoMedioPago
        {
            get { return _TipoMedioPago; }
            set
            {
                _TipoMedioPago = value;
                NotifyPropertyChanged("TipoMedioPago");
            }
        }
        private TipoMedioPago _TipoMedioPago;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public Moneda Moneda
        {
            get { return _Moneda; }
            set
            {
                _Moneda = value;
                NotifyPropertyChanged("Moneda");
            }
        }
        private Moneda _Moneda;

        #endregion
        #region Non Mapped Properites
                
        private string _Nombre;
        /// <summary>
        /// The name is resolved in order: an explicitly set non-empty name, then the payment
        /// method's name, then the label that TipoValorArqueoLabelConverter gives for
        /// TipoValorArqueo. For example, a value with no stored name and a TipoMedioPago named
        /// "Tarjeta" returns "Tarjeta".
        /// </summary>
        public string Nombre
        {
            get
            {
                if (!StringUtils.IsNullOrEmpty(this._Nombre)) return this._Nombre;
                if (this.TipoMedioPago != null) return this.TipoMedioPago.Nombre;
                var converter = new TipoValorArqueoLabelConverter();
                // The converter is called with no parameter or culture, and the as cast returns
                // null if the result is not a string.
                return converter.Convert(this.TipoValorArqueo, typeof (string), null, null) as string;
            }
            set
            {
                _Nombre = value;
                NotifyPropertyChanged("Nombre");
            }
        } 

        /// <summary>
        /// The difference is computed on each read rather than stored, and no notification is
        /// raised when the amounts change. For example, MontoReal 100 and MontoTeorico 120 give
        /// -20.
        /// </summary>
        public decimal Diferencia
        {
            get { return MontoReal - MontoTeorico; }
        }
        #endregion

        #region INotifyPropertyChanged implementation
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private bool _ManualAdded;
        /// <summary>
        /// Unlike the other settable properties, this one raises no PropertyChanged.
        /// </summary>
        public bool ManualAdded { get { return this._ManualAdded; }
            set { this._ManualAdded = value; }
        }

        public void NotifyPropertyChanged(String prop)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion

        #region  PlanPagos
        public PlanPagos PlanPagos { get; set; }
        public long IDTipoMovCajaManual { get; set; }
        public long? IDTipoDocVale {get;set;}
        public long? IDPlanPagos { get; set; }

        /// <summary>
        /// The loaded plan's ID takes precedence, and the stored IDPlanPagos is the fallback; if
        /// both are absent, the result is null.
        /// </summary>
        public long? GetIdPlanPagos()
        {
            if (this.PlanPagos != null) return this.PlanPagos.ID;
            else return this.IDPlanPagos; 
        }

        /// <summary>
        /// This amount is stored separately from the computed Diferencia property, and nothing in
        /// this class keeps the two in step.
        /// </summary>
        public decimal MontoDiferencia { get; set; }
        public string Leyenda { get; set; }

        /// <summary>
        /// Copia del valor de arqueo guardado la moneda, el medio de pago, el plan de pagos y el nombre
        /// </summary>
        public void CopyFrom(ArqueoValorCaja valor)
        {
            // Copies only the value's identity: currency, payment method, plan, and type IDs. The
            // amounts and TipoValorArqueo are left as they are.
            this.Moneda = valor.Moneda;
            this.TipoMedioPago = valor.TipoMedioPago;
            this.PlanPagos = valor.PlanPagos;
            this.IDPlanPagos = valor.IDPlanPagos;
            this.IDTipoDocVale = valor.IDTipoDocVale;
            // A missing IDTipoMovCajaManual on the source becomes 0 here, because the target
            // property is not nullable.
            this.IDTipoMovCajaManual = valor.IDTipoMovCajaManual.GetValueOrDefault();
            // Setting Nombre fixes an explicit name, so later changes to TipoMedioPago no longer
            // change the name this value reports.
            this.Nombre = valor.Nombre;
        }

        /// <summary>
        /// Two values are equal only if they share TipoValorArqueo, an equal Moneda (object.Equals
        /// treats two nulls as equal), an equal payment method and plan, both amounts, and the
        /// resolved Nombre compared trimmed and case-insensitively.
        /// </summary>
        public override bool Equals(object obj)
        {
            var that = obj as ArqueoValorCajaDTO;
            if (that == null) return false;
            if (! this.TipoValorArqueo.Equals(that.TipoValorArqueo )) return false;
            if (! object.Equals(this.Moneda, that.Moneda)) return false;
            // With no payment method on this value, the method falls back to reference identity
            // and skips every later check. PlanPagos is compared only when this value has one.
            if (this.TipoMedioPago != null)
            {
                if (!this.TipoMedioPago.Equals(that.TipoMedioPago)) return false;
            }
            else return this == obj;
            if (this.PlanPagos != null) if (! this.PlanPagos.Equals(that.PlanPagos)) return false;

            bool sameMonto = Decimal.Equals(this.MontoReal, that.MontoReal) && Decimal.Equals(this.MontoTeorico, that.MontoTeorico);
            if (!sameMonto) return false;
            return StringUtils.EqualsIgnoreCaseTrimmed(this.Nombre, that.Nombre);
        }
        #endregion


        /// <summary>
        /// The name, the currency symbol and MontoReal are joined with single spaces. For example,
        /// "Efectivo", "$" and 150.00 give "Efectivo $ 150.00", and with no currency the result is
        /// "Efectivo  150.00". The amount is formatted with the current culture.
        /// </summary>
        public override string ToString()
        {
            return this.Nombre + " " + (this.Moneda == null ? "" : this.Moneda.Simbolo) + " " + this.MontoReal;
        }
    }

    #endregion

}
