/*
 * Defines a purchase-invoice line entity that holds quantity, discounts, prices, tax, text and
 * audit data, and carries its own change-tracking state so it can be serialized between tiers.
 * Each primitive setter passes the old value to the ChangeTracker and then raises
 * OnPropertyChanged, which moves an Unchanged entity to Modified. Navigation setters instead run a
 * fixup that copies the related entity's key into the foreign-key field, keeps the invoice's
 * Lineas collection in step and records the previous reference. Foreign-key setters drop a loaded
 * navigation whose key no longer matches, so key and reference agree from either side. While
 * deserializing, fixups and these checks are skipped, and tracking is switched on once the object
 * is complete; the remaining members derive prices, taxes and product data for the invoice-line
 * and promotion interfaces.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Linq;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference preserves object identity, so the cycle between this line and
    /// FacturaCompra.Lineas serializes without repeating objects. The KnownType attributes list the
    /// types its navigation properties hold.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(Unidad))]
    [KnownType(typeof(FacturaCompra))]
    [KnownType(typeof(SKUEmpresa))]
    public class FacturaCompraLinea : MileLio.Commons.Interfaces.ISTEntity, Brilania.PromocionesCommons.Interfaces.IInvoiceArticle, MileLio.Commons.Interfaces.IFacturaLinea, IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Exposes the key under a common name. The empty private setter lets the member be marked
        /// as data but discards any incoming value, so ID always reads IDFacturaCompraLinea.
        /// </summary>
        [DataMember]
        public long ID
        {
            get
            {
                return _iDFacturaCompraLinea;
            }
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDFacturaCompraLinea";
            }
        }
        
        /// <summary>
        /// Names the single key property, matching StaticIDPropertyName; like ID, its setter
        /// ignores assigned values.
        /// </summary>
        [DataMember]
        public string IDPropertyName
        {
            get
            {
                return "IDFacturaCompraLinea";
            }
            private set { }
        }
        
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// True because the key is the one column IDFacturaCompraLinea.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }
        
        /// <summary>
        /// Primary key. Once change tracking is on, it can only change while the entity is Added;
        /// for Unchanged, Modified or Deleted entities a new value throws and the field keeps its
        /// old value.
        /// </summary>
        [DataMember]
        public long IDFacturaCompraLinea
        {
            get
            {
                return _iDFacturaCompraLinea;
            }
            set
            {
                // Assigning the current value is a no-op, so it never throws and never marks the
                // entity Modified.
                if (_iDFacturaCompraLinea != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDFacturaCompraLinea' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDFacturaCompraLinea = value;
                    OnPropertyChanged("IDFacturaCompraLinea");
                }
            }
        }
        private long _iDFacturaCompraLinea;
    
        /// <summary>
        /// Foreign key to the owning invoice. The old value goes to the tracker before the field
        /// changes.
        /// </summary>
        [DataMember]
        public long IDFacturaCompra
        {
            get
            {
                return _iDFacturaCompra;
            }
            set
            {
                if (_iDFacturaCompra != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaCompra", _iDFacturaCompra);
                    // During deserialization members arrive in no fixed order, so a FacturaCompra
                    // already read must not be discarded just because this key has not been set
                    // yet.
                    if (!IsDeserializing)
                    {
                        // A loaded invoice whose IDDocumento differs from the new key is dropped
                        // so reference and key never disagree; setting the reference runs
                        // FixupFacturaCompra, which removes this line from that invoice's Lineas.
                        // Example: FacturaCompra.IDDocumento is 7 and the key is set to 9, so
                        // FacturaCompra becomes null and IDFacturaCompra ends at 9.
                        if (FacturaCompra != null && FacturaCompra.IDDocumento != value)
                        {
                            FacturaCompra = null;
                        }
                    }
                    _iDFacturaCompra = value;
                    OnPropertyChanged("IDFacturaCompra");
                }
            }
        }
        private long _iDFacturaCompra;
    
        /// <summary>
        /// Foreign key to SKUEmpresa, handled like IDFacturaCompra except that no collection on the
        /// SKU side is updated.
        /// </summary>
        [DataMember]
        public long IDSKUEmpresa
        {
            get
            {
                return _iDSKUEmpresa;
            }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    if (!IsDeserializing)
                    {
                        if (SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value)
                        {
                            SKUEmpresa = null;
                        }
                    }
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }
        private long _iDSKUEmpresa;
    
        /// <summary>
        /// Quantity as a double. Validate rejects zero, and a negative value marks the line as a
        /// return through IsReturnItem.
        /// </summary>
        [DataMember]
        public double Cantidad
        {
            get
            {
                return _cantidad;
            }
            set
            {
                // Only a real change is recorded and raised; every primitive setter in this class
                // follows the same record-then-assign-then-notify order.
                if (_cantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
                }
            }
        }
        private double _cantidad;
    
        /// <summary>
        /// First of three discount percentages; Validate keeps each within 0 to 100. They are
        /// stored independently of PtajeTotalDto, which no code in this class computes from them.
        /// </summary>
        [DataMember]
        public double Descuento1
        {
            get
            {
                return _descuento1;
            }
            set
            {
                if (_descuento1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento1", _descuento1);
                    _descuento1 = value;
                    OnPropertyChanged("Descuento1");
                }
            }
        }
        private double _descuento1;
    
        [DataMember]
        public double Descuento2
        {
            get
            {
                return _descuento2;
            }
            set
            {
                if (_descuento2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento2", _descuento2);
                    _descuento2 = value;
                    OnPropertyChanged("Descuento2");
                }
            }
        }
        private double _descuento2;
    
        [DataMember]
        public double Descuento3
        {
            get
            {
                return _descuento3;
            }
            set
            {
                if (_descuento3 != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento3", _descuento3);
                    _descuento3 = value;
                    OnPropertyChanged("Descuento3");
                }
            }
        }
        private double _descuento3;
    
        /// <summary>
        /// Total discount percentage; the interface property Descuento reads and writes it as a
        /// decimal.
        /// </summary>
        [DataMember]
        public double PtajeTotalDto
        {
            get
            {
                return _ptajeTotalDto;
            }
            set
            {
                if (_ptajeTotalDto != value)
                {
                    ChangeTracker.RecordOriginalValue("PtajeTotalDto", _ptajeTotalDto);
                    _ptajeTotalDto = value;
                    OnPropertyChanged("PtajeTotalDto");
                }
            }
        }
        private double _ptajeTotalDto;
    
        [DataMember]
        public decimal PrecioUnitarioLista
        {
            get
            {
                return _precioUnitarioLista;
            }
            set
            {
                if (_precioUnitarioLista != value)
                {
                    ChangeTracker.RecordOriginalValue("PrecioUnitarioLista", _precioUnitarioLista);
                    _precioUnitarioLista = value;
                    OnPropertyChanged("PrecioUnitarioLista");
                }
            }
        }
        private decimal _precioUnitarioLista;
    
        /// <summary>
        /// Unit price before tax; PrecioUnitarioImpuestoInc, ImporteLinea and ItemUnitPrice all
        /// derive from it.
        /// </summary>
        [DataMember]
        public decimal PrecioUnitario
        {
            get
            {
                return _precioUnitario;
            }
            set
            {
                if (_precioUnitario != value)
                {
                    ChangeTracker.RecordOriginalValue("PrecioUnitario", _precioUnitario);
                    _precioUnitario = value;
                    OnPropertyChanged("PrecioUnitario");
                }
            }
        }
        private decimal _precioUnitario;
    
        /// <summary>
        /// Tax rate as a percentage, for example 21, since the price formulas divide it by 100.
        /// </summary>
        [DataMember]
        public decimal Impuesto
        {
            get
            {
                return _impuesto;
            }
            set
            {
                if (_impuesto != value)
                {
                    ChangeTracker.RecordOriginalValue("Impuesto", _impuesto);
                    _impuesto = value;
                    OnPropertyChanged("Impuesto");
                }
            }
        }
        private decimal _impuesto;
    
        [DataMember]
        public string Comentario
        {
            get
            {
                return _comentario;
            }
            set
            {
                if (_comentario != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentario", _comentario);
                    _comentario = value;
                    OnPropertyChanged("Comentario");
                }
            }
        }
        private string _comentario;
    
        [DataMember]
        public string TextoLinea
        {
            get
            {
                return _textoLinea;
            }
            set
            {
                if (_textoLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoLinea", _textoLinea);
                    _textoLinea = value;
                    OnPropertyChanged("TextoLinea");
                }
            }
        }
        private string _textoLinea;
    
        [DataMember]
        public string CodigoEscaneado
        {
            get
            {
                return _codigoEscaneado;
            }
            set
            {
                if (_codigoEscaneado != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoEscaneado", _codigoEscaneado);
                    _codigoEscaneado = value;
                    OnPropertyChanged("CodigoEscaneado");
                }
            }
        }
        private string _codigoEscaneado;
    
        /// <summary>
        /// Stored line total; TotalImpuesto treats it as tax-inclusive.
        /// </summary>
        [DataMember]
        public decimal TotalLinea
        {
            get
            {
                return _totalLinea;
            }
            set
            {
                if (_totalLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalLinea", _totalLinea);
                    _totalLinea = value;
                    OnPropertyChanged("TotalLinea");
                }
            }
        }
        private decimal _totalLinea;
    
        /// <summary>
        /// Foreign key to Unidad, kept consistent with its navigation the same way as IDSKUEmpresa.
        /// </summary>
        [DataMember]
        public long IDUnidadVenta
        {
            get
            {
                return _iDUnidadVenta;
            }
            set
            {
                if (_iDUnidadVenta != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadVenta", _iDUnidadVenta);
                    if (!IsDeserializing)
                    {
                        if (Unidad != null && Unidad.IDUnidad != value)
                        {
                            Unidad = null;
                        }
                    }
                    _iDUnidadVenta = value;
                    OnPropertyChanged("IDUnidadVenta");
                }
            }
        }
        private long _iDUnidadVenta;
    
        [DataMember]
        public bool PrecioManual
        {
            get
            {
                return _precioManual;
            }
            set
            {
                if (_precioManual != value)
                {
                    ChangeTracker.RecordOriginalValue("PrecioManual", _precioManual);
                    _precioManual = value;
                    OnPropertyChanged("PrecioManual");
                }
            }
        }
        private bool _precioManual;
    
        [DataMember]
        public string TextoLote
        {
            get
            {
                return _textoLote;
            }
            set
            {
                if (_textoLote != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoLote", _textoLote);
                    _textoLote = value;
                    OnPropertyChanged("TextoLote");
                }
            }
        }
        private string _textoLote;
    
        [DataMember]
        public string NroOrdenCompra
        {
            get
            {
                return _nroOrdenCompra;
            }
            set
            {
                if (_nroOrdenCompra != value)
                {
                    ChangeTracker.RecordOriginalValue("NroOrdenCompra", _nroOrdenCompra);
                    _nroOrdenCompra = value;
                    OnPropertyChanged("NroOrdenCompra");
                }
            }
        }
        private string _nroOrdenCompra;
    
        /// <summary>
        /// Nullable, so null and false count as different values in the change check.
        /// </summary>
        [DataMember]
        public Nullable<bool> AlertaPrecioEnviada
        {
            get
            {
                return _alertaPrecioEnviada;
            }
            set
            {
                if (_alertaPrecioEnviada != value)
                {
                    ChangeTracker.RecordOriginalValue("AlertaPrecioEnviada", _alertaPrecioEnviada);
                    _alertaPrecioEnviada = value;
                    OnPropertyChanged("AlertaPrecioEnviada");
                }
            }
        }
        private Nullable<bool> _alertaPrecioEnviada;
    
        [DataMember]
        public long UsrCreacion
        {
            get
            {
                return _usrCreacion;
            }
            set
            {
                if (_usrCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }
        private long _usrCreacion;
    
        [DataMember]
        public System.DateTime FechaCreacion
        {
            get
            {
                return _fechaCreacion;
            }
            set
            {
                if (_fechaCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }
        private System.DateTime _fechaCreacion;
    
        [DataMember]
        public Nullable<long> UsrModificacion
        {
            get
            {
                return _usrModificacion;
            }
            set
            {
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }
        private Nullable<long> _usrModificacion;
    
        [DataMember]
        public Nullable<System.DateTime> FechaModificacion
        {
            get
            {
                return _fechaModificacion;
            }
            set
            {
                if (_fechaModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }
        private Nullable<System.DateTime> _fechaModificacion;
    
        /// <summary>
        /// Arrays compare by reference here, so assigning a new array with identical bytes still
        /// records an original value and marks the entity Modified.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;
    
        /// <summary>
        /// Dato1 to Dato6 are three nullable doubles and three strings, tracked exactly like the
        /// other columns.
        /// </summary>
        [DataMember]
        public Nullable<double> Dato1
        {
            get
            {
                return _dato1;
            }
            set
            {
                if (_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }
        private Nullable<double> _dato1;
    
        [DataMember]
        public Nullable<double> Dato2
        {
            get
            {
                return _dato2;
            }
            set
            {
                if (_dato2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato2", _dato2);
                    _dato2 = value;
                    OnPropertyChanged("Dato2");
                }
            }
        }
        private Nullable<double> _dato2;
    
        [DataMember]
        public Nullable<double> Dato3
        {
            get
            {
                return _dato3;
            }
            set
            {
                if (_dato3 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato3", _dato3);
                    _dato3 = value;
                    OnPropertyChanged("Dato3");
                }
            }
        }
        private Nullable<double> _dato3;
    
        [DataMember]
        public string Dato4
        {
            get
            {
                return _dato4;
            }
            set
            {
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }
        private string _dato4;
    
        [DataMember]
        public string Dato5
        {
            get
            {
                return _dato5;
            }
            set
            {
                if (_dato5 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato5", _dato5);
                    _dato5 = value;
                    OnPropertyChanged("Dato5");
                }
            }
        }
        private string _dato5;
    
        [DataMember]
        public string Dato6
        {
            get
            {
                return _dato6;
            }
            set
            {
                if (_dato6 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato6", _dato6);
                    _dato6 = value;
                    OnPropertyChanged("Dato6");
                }
            }
        }
        private string _dato6;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Owning invoice. A navigation change does not itself mark the entity Modified; the fixup
        /// does so indirectly when it changes IDFacturaCompra.
        /// </summary>
        [DataMember]
        public FacturaCompra FacturaCompra
        {
            get
            {
                return _facturaCompra;
            }
            set
            {
                if (!ReferenceEquals(_facturaCompra, value))
                {
                    FacturaCompra previousValue = null;
                    // With ManualPropertySet the reference is stored as is: no previous value, no
                    // fixup and no notification, so the key and the Lineas collection are left
                    // untouched.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _facturaCompra;
                    _facturaCompra = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs after the field is assigned so it sees the new reference
                        // as FacturaCompra and the old one as previousValue.
                        FixupFacturaCompra(previousValue);
                        OnNavigationPropertyChanged("FacturaCompra");
                    }
                }
            }
        }
        private FacturaCompra _facturaCompra;
    
        /// <summary>
        /// Product SKU for this line; assigning it copies its IDSKUEmpresa into the foreign key
        /// through FixupSKUEmpresa.
        /// </summary>
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get
            {
                return _sKUEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    SKUEmpresa previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _sKUEmpresa;
                    _sKUEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSKUEmpresa(previousValue);
                        OnNavigationPropertyChanged("SKUEmpresa");
                    }
                }
            }
        }
        private SKUEmpresa _sKUEmpresa;
    
        /// <summary>
        /// Sales unit; FixupUnidad copies Unidad.IDUnidad into IDUnidadVenta.
        /// </summary>
        [DataMember]
        public Unidad Unidad
        {
            get
            {
                return _unidad;
            }
            set
            {
                if (!ReferenceEquals(_unidad, value))
                {
                    Unidad previousValue = null;
                    if (!ChangeTracker.ManualPropertySet) previousValue = _unidad;
                    _unidad = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUnidad(previousValue);
                        OnNavigationPropertyChanged("Unidad");
                    }
                }
            }
        }
        private Unidad _unidad;

        #endregion
        #region ChangeTracking
    	#region INotifyPropertyChanged

        /// <summary>
        /// Any primitive change promotes the entity to Modified unless it is Added or Deleted,
        /// which keep their state. This check looks only at State, so it happens whatever
        /// ChangeTrackingEnabled says.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Navigation changes only notify listeners; the tracking state is left alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        /// reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        #endregion
        /// <summary>
        /// Created lazily on first read with the state-changing handler attached, so reading it
        /// never returns null. Replacing the tracker detaches the handler from the old instance, so
        /// only the current tracker can clear this entity's navigations.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// When this entity is about to become Deleted its references are cleared; each nulled
        /// navigation runs its fixup, which removes the line from the invoice's Lineas.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When the sender's new state is Deleted, this line is marked deleted too, cascading the
        /// delete from whichever tracker raises the event.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True between OnDeserializing and OnDeserialized; fixups and the foreign-key consistency
        /// checks are suspended while it is set.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// After the object is rebuilt, tracking is turned on so later edits record original values
        /// and the key may only change while Added.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Each assignment goes through the navigation setter, so fixups run and the original
        /// references are recorded.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            FacturaCompra = null;
            SKUEmpresa = null;
            Unidad = null;
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Keeps both sides of the invoice relation in step: the line leaves the old invoice's
        /// Lineas, joins the new one's once, and takes the new invoice's IDDocumento as its foreign
        /// key.
        /// </summary>
        private void FixupFacturaCompra(FacturaCompra previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks keep the line at most once in any Lineas collection, even if the
            // fixup runs again for the same invoice.
            if (previousValue != null && previousValue.Lineas.Contains(this))
            {
                previousValue.Lineas.Remove(this);
            }
    
            if (FacturaCompra != null)
            {
                if (!FacturaCompra.Lineas.Contains(this))
                {
                    FacturaCompra.Lineas.Add(this);
                }
                // Setting the key after the reference means the key setter finds
                // FacturaCompra.IDDocumento equal to the value and keeps the reference. With a
                // null new invoice the key keeps its old value.
                IDFacturaCompra = FacturaCompra.IDDocumento;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the one originally recorded, that entry is removed
                // so the relation no longer counts as changed; otherwise the previous reference is
                // passed to RecordOriginalValue. Example: changing A to B records A, and changing
                // B back to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("FacturaCompra")
                    && (ChangeTracker.OriginalValues["FacturaCompra"] == FacturaCompra))
                {
                    ChangeTracker.OriginalValues.Remove("FacturaCompra");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FacturaCompra", previousValue);
                }
                // A related entity attached to a tracked line has StartTracking called on it, so
                // its own later edits are tracked as well.
                if (FacturaCompra != null && !FacturaCompra.ChangeTracker.ChangeTrackingEnabled)
                {
                    FacturaCompra.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupFacturaCompra, with no collection on the SKU side to update.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (SKUEmpresa != null)
            {
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && (ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa))
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Mirrors FixupSKUEmpresa for the sales unit, copying Unidad.IDUnidad into IDUnidadVenta.
        /// </summary>
        private void FixupUnidad(Unidad previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (Unidad != null)
            {
                IDUnidadVenta = Unidad.IDUnidad;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Unidad")
                    && (ChangeTracker.OriginalValues["Unidad"] == Unidad))
                {
                    ChangeTracker.OriginalValues.Remove("Unidad");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Unidad", previousValue);
                }
                if (Unidad != null && !Unidad.ChangeTracker.ChangeTrackingEnabled)
                {
                    Unidad.StartTracking();
                }
            }
        }

        #endregion

        /// <summary>
        /// Saved lines hash by their key cast to int; lines with ID 0 or less use the default
        /// reference-based hash, so the hash changes once a positive key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// Normalizes text first, then throws InvalidPropertyValueException at the first rule
        /// broken. Trimming goes through the setters, so a value that actually changes is recorded
        /// and can mark the entity Modified.
        /// </summary>
        public void Validate() {
        	this.Comentario = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(Comentario);
        	this.TextoLinea = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(this.TextoLinea);
            // Each relation passes if either the foreign key is non-zero or the navigation is set,
            // so a line whose new invoice has no key yet is still accepted.
            if (IDFacturaCompra == 0 && FacturaCompra == null) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Factura");
            if (IDSKUEmpresa == 0 && SKUEmpresa == null) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "SKUEmpresa");
            if (IDUnidadVenta == 0 && Unidad == null) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "UnidadVenta");
            // Only zero is refused; negative quantities stay valid as returns.
            if (Cantidad == 0) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Cantidad", Cantidad, "[!=0]");
            // All three discounts report under the same name "Descuento", together with the
            // offending value and the allowed range.
            if (Descuento1 < 0 || Descuento1 > 100) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Descuento", Descuento1, "[0..100]");
            if (Descuento2 < 0 || Descuento2 > 100) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Descuento", Descuento2, "[0..100]");
            if (Descuento3 < 0 || Descuento3 > 100) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Descuento", Descuento3, "[0..100]");
            // Checked after trimming, so a text made only of spaces fails here.
            if (String.IsNullOrEmpty(TextoLinea)) throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "TextoLinea");
        }
        /// <summary>
        /// Returns null: this entity declares no unique-key constraints.
        /// </summary>
        public System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties() {
            return null;
        }
        #region IFacturaLinea
        
        /// <summary>
        /// Reads the symbol from the invoice, so FacturaCompra must be loaded; with it null the
        /// getter throws NullReferenceException.
        /// </summary>
        public string MonedaSimbolo {
            get { return FacturaCompra.MonedaSimbolo; }
        }

        /// <summary>
        /// Exposes PtajeTotalDto as a decimal. Reading converts double to decimal, which throws
        /// OverflowException for NaN or infinity; writing converts back to double and can lose
        /// decimal precision.
        /// </summary>
        public decimal Descuento
        {
            get { return (decimal)PtajeTotalDto; }
            set { PtajeTotalDto = (double)value; }
        }

        /// <summary>
        /// DescuentoPromoReglas, IDFacturaOrigenVenta, Index and InvoiceArticleID are plain
        /// auto-properties without DataMember, so they are neither serialized nor change-tracked.
        /// </summary>
        public double DescuentoPromoReglas { get; set; }

        /// <summary>
        /// Combines the user discount with the promotion discount through
        /// Factura.MultipicarDescuentos; ImporteLineaDescIncludios applies the result as a
        /// percentage.
        /// </summary>
        public decimal DescuentoUsuarioYPromoReglas
        {
            get { return Factura.MultipicarDescuentos(Descuento, (decimal)DescuentoPromoReglas); }
        }

        /// <summary>
        /// With PrecioUnitario 100 and Impuesto 21 the getter gives 100 + 100 * 0.21 = 121, and
        /// setting 121 stores 121 / 1.21 = 100 as PrecioUnitario.
        /// </summary>
        public decimal PrecioUnitarioImpuestoInc
        {
            get { return PrecioUnitario + PrecioUnitario * (Impuesto / 100); }
            set { PrecioUnitario = value / (1 + Impuesto / 100); }
        }

        /// <summary>
        /// With the figures above and Cantidad 2, 121 * 2 = 242. Casting the double quantity to
        /// decimal throws OverflowException for NaN, infinity or values beyond decimal range.
        /// </summary>
        public decimal PrecioLineaImpuestoInc
        {
            get { return PrecioUnitarioImpuestoInc * (decimal)Cantidad; }
        }

        /// <summary>
        /// Amount before tax and discount: PrecioUnitario 100 and Cantidad 2 give 200.
        /// </summary>
        public decimal ImporteLinea
        {
            get { return PrecioUnitario * (decimal)Cantidad; }
        }

        /// <summary>
        /// Applies the combined discount as a percentage: with ImporteLinea 200 and a combined
        /// discount of 10, 200 * (1 - 0.1) = 180.
        /// </summary>
        public decimal ImporteLineaDescIncludios
        {
            get { return ImporteLinea * (1 - DescuentoUsuarioYPromoReglas / 100); }
        }

        /// <summary>
        /// Extracts the tax contained in the stored TotalLinea rather than recomputing it from
        /// price and quantity: with TotalLinea 121 and Impuesto 21, 121 - 121 / 1.21 = 21.
        /// </summary>
        public decimal TotalImpuesto
        {
            get { return TotalLinea - (TotalLinea / (1 + Impuesto / 100)); }
        }

        public long? IDFacturaOrigenVenta { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// These product lookups return an empty string when any step of the SKUEmpresa chain is
        /// missing, so callers need no null checks.
        /// </summary>
        public string CodigoSKU
        {
            get { return (SKUEmpresa == null || SKUEmpresa.CodigoInterno == null) ? "" : SKUEmpresa.CodigoInterno.CodigoBarras; }
        }

        public string CodigoProducto
        {
            get { return (SKUEmpresa != null && SKUEmpresa.ProductoEmpresa != null && SKUEmpresa.ProductoEmpresa.Producto != null) ? SKUEmpresa.ProductoEmpresa.Producto.CodigoInterno : ""; }
        }

        public string NombreProducto
        {
            get { return (SKUEmpresa == null || SKUEmpresa.ProductoEmpresa == null || SKUEmpresa.ProductoEmpresa.Producto == null) ? "" : SKUEmpresa.ProductoEmpresa.Producto.Nombre; }
        }

        public string Talle
        {
            get { return (SKUEmpresa == null || SKUEmpresa.SKU == null) ? "" : MileLio.Commons.Utils.StringUtils.ToStringOrEmpty(SKUEmpresa.SKU.Talle); }
        }

        /// <summary>
        /// False unless the whole chain to Producto is loaded and the product allows it;
        /// CambiarDescripcion follows the same rule.
        /// </summary>
        public bool CambiarPrecio
        {
            get { return SKUEmpresa != null && SKUEmpresa.ProductoEmpresa != null && SKUEmpresa.ProductoEmpresa.Producto != null && SKUEmpresa.ProductoEmpresa.Producto.CambiarPrecio; }
        }

        public bool CambiarDescripcion
        {
            get { return SKUEmpresa != null && SKUEmpresa.ProductoEmpresa != null && SKUEmpresa.ProductoEmpresa.Producto != null && SKUEmpresa.ProductoEmpresa.Producto.CambiarDescripcion; }
        }

        /// <summary>
        /// Always 0 for this entity.
        /// </summary>
        public double FactorPuntosGeneradosPromociones
        {
            get { return 0; }
        }
        #endregion
        #region IInvoiceArticle Members
        
        public string InvoiceArticleID
        {
        	get;
        	set;
        }

        /// <summary>
        /// The SKU's numeric key as text, for example "42" for IDSKUEmpresa 42; it reads the
        /// foreign key, so no SKUEmpresa needs to be loaded.
        /// </summary>
        public string ArticleCode
        {
            get { return IDSKUEmpresa.ToString(); }
        }

        public decimal ItemUnitPrice
        {
            get { return PrecioUnitario; }
        }

        /// <summary>
        /// Follows the sign of Cantidad: -1 is a return, 1 is not.
        /// </summary>
        public bool IsReturnItem
        {
            get { return Cantidad < 0; }
        }

        /// <summary>
        /// This line type answers false to all three voucher questions the interface asks.
        /// </summary>
        public bool IsVale
        {
            get { return false; }
        }

        public bool IsValeAutoGenerado
        {
            get { return false; }
        }


        public bool IsValeMedioPago
        {
            get { return false; }
        }

        #endregion
    }
}
